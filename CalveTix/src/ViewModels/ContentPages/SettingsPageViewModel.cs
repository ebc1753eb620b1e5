/*
 * Backs the settings screen: it loads the PAS reference entities and the server-held user
 * settings, fills the displayed defaults from them, and writes each change made in a picker page
 * back to the server. The constructor reads the local device settings and the current health board
 * synchronously, then starts LoadPage. LoadPage fetches the PAS entities into _pasEntities before
 * it fetches the user settings and calls PopulateSettings. Each Select method opens a
 * LongPickerPage whose chosen-item callback updates App.UserSettings and the matching description,
 * clears the patient list cache for ward, specialty, clinician and patient list type changes, and
 * saves. The biometric switch is kept only in the local phone database, and _firstLoad stops the
 * initial population from saving it or showing the disclaimer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Plugin.Fingerprint.Abstractions;
using CalveTix.Models;
using CalveTix.Models.PhoneDatabase;
using CalveTix.GALLALIA;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Enums;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Extensions;
using CalveTix.GALLALIA.Helpers;
using CalveTix.ViewModels.Shared;
using CalveTix.Views;
using CalveTix.Views.ContentPages;
using CalveTix.Views.ContentPages.Popups;
using CalveTix.Views.Shared;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CalveTix.ViewModels.ContentPages
{
    /// <summary>
    /// Reads and changes the shared App.UserSettings object in place, so other code holding
    /// App.UserSettings sees each change before its save completes.
    /// </summary>
    public class SettingsPageViewModel : GeneralViewModel
    {
        private readonly LocalSettings _localSettings;
        /// <summary>
        /// Stays true until LoadPage finishes both fetches without throwing, so FingerprintUpdated
        /// ignores the switch being set from stored settings. If that load throws, it stays true
        /// and later switch changes are not saved.
        /// </summary>
        private bool _firstLoad = true;
        /// <summary>
        /// Set by LoadPage and IssuingAuthorityChosen, and null until the first PAS fetch
        /// completes. PopulateSettings, HospitalChosen and the ward, specialty and clinician
        /// pickers read it.
        /// </summary>
        private PASEntities _pasEntities;
        private bool _isFingerprintAvailable;
        private string _hospitalDescription = SelectionConstants.Hospital;
        private string _wardDescription = SelectionConstants.Ward;
        private string _clinicianDescription = SelectionConstants.Clinician;
        private string _specialtyDescription = SelectionConstants.Specialty;
        private string _healthBoardDisplayName;
        private bool _isFingerprintEnabled;
        private PatientListType _selectedPatientListType;
        private ResultListType _selectedResultListType;
        private string fingerprintHeading;
        private string fingerprintDetails;

        public string HealthBoardDisplayName
        {
            get => _healthBoardDisplayName;
            set => SetProperty(ref _healthBoardDisplayName, value);
        }

        public bool IsFingerprintAvailable
        {
            get => _isFingerprintAvailable;
            set => SetProperty(ref _isFingerprintAvailable, value);
        }

        public bool IsFingerprintEnabled
        {
            get => _isFingerprintEnabled;
            set
            {
                // Returning on an unchanged value keeps FingerprintUpdated from saving again and
                // from reshowing the disclaimer when a binding writes back the same state.
                if (value == _isFingerprintEnabled)
                {
                    return;
                }

                SetProperty(ref _isFingerprintEnabled, value);
                FingerprintUpdated();
            }
        }

        public string HospitalDescription
        {
            get => _hospitalDescription;
            set => SetProperty(ref _hospitalDescription, value);
        }

        public string WardDescription
        {
            get => _wardDescription;
            set => SetProperty(ref _wardDescription, value);
        }

        public string ClinicianDescription
        {
            get => _clinicianDescription;
            set => SetProperty(ref _clinicianDescription, value);
        }

        public string SpecialtyDescription
        {
            get => _specialtyDescription;
            set => SetProperty(ref _specialtyDescription, value);
        }

        public PatientListType SelectedPatientListType
        {
            get => _selectedPatientListType;
            set => SetProperty(ref _selectedPatientListType, value);
        }

        public ResultListType SelectedResultListType
        {
            get => _selectedResultListType;
            set => SetProperty(ref _selectedResultListType, value);
        }

        /// <summary>
        /// Each getter builds a new Command, so a binding gets a fresh instance every time it reads
        /// the property.
        /// </summary>
        public ICommand SelectHospitalCommand => new Command(SelectHospital);
        public ICommand SelectWardCommand => new Command(SelectWard);
        public ICommand SelectClinicianCommand => new Command(SelectClinician);
        public ICommand SelectSpecialtyCommand => new Command(SelectSpecialty);
        public ICommand GoToNotificationSettingsCommand => new Command(GoToNotificationSettings);
        public ICommand GoToNotificationTimesCommand => new Command(GoToNotificationTimes);
        public ICommand RefreshPasEntitiesCommand => new Command(RefreshPas);
        public ICommand HealthBoardCommand => new Command(ChangeOrganisationPopup);

        public SettingsPageViewModel()
        {
            ((CalveTixPage) Application.Current.MainPage).ShadowAllCells();
            // .Result blocks the constructor until the phone database replies. A missing row gives
            // a default LocalSettings, which FingerprintUpdated later saves.
            _localSettings = App.PhoneDatabase.GetSingletonAsync<LocalSettings>().Result ?? new LocalSettings();
            // Single needs exactly one stored health board for the user's current issuing
            // authority and throws when there is none or more than one.
            var defaultHb = App.PhoneDatabase.GetItemsAsync<HealthBoard>().Result
                .Single(x => x.IssuingAuthority == App.User.CurrentIssuingAuthority);
            HealthBoardDisplayName = defaultHb.DisplayName;
            // LoadPage is async void, so the constructor returns before the PAS entities or user
            // settings arrive, and the descriptions keep their placeholder constants until then.
            LoadPage();
        }

        public ICommand SelectResultFilterCommand => new Command(ResultListTypes);

        public ICommand SelectPatientFilterCommand => new Command(PatientListTypes);
        private void PatientListTypes()
        {
            var pickerItems = new List<PickerItem>();
            // Code holds the enum name so SelectedPatientListTypeChanged can turn it back with
            // Enum.Parse. Description carries the value's description text.
            pickerItems.Add(new PickerItem() {Code = PatientListType.Ward.ToString(), Description = PatientListType.Ward.GetDescriptionFromValue()});
            pickerItems.Add(new PickerItem() {Code = PatientListType.Consultant.ToString(), Description = PatientListType.Consultant.GetDescriptionFromValue()});
            pickerItems.Add(new PickerItem() {Code = PatientListType.Specialty.ToString(), Description = PatientListType.Specialty.GetDescriptionFromValue()});
            OpenPage(new LongPickerPage(), new LongPickerPageViewModel(new LongPickerConfig() {Items = pickerItems, IncludeNone = false, IsMultiSelect = false, ItemChosenEvent = SelectedPatientListTypeChanged}));
        }

        private void ResultListTypes()
        {
            var pickerItems = new List<PickerItem>();
            // Uses the same Code and Description scheme as PatientListTypes, and
            // SelectedResultListTypeChanged parses these codes back.
            pickerItems.Add(new PickerItem() {Code = ResultListType.ResultsInMyName.ToString(), Description = ResultListType.ResultsInMyName.GetDescriptionFromValue()});
            pickerItems.Add(new PickerItem() {Code = ResultListType.ResultsPlacedByMe.ToString(), Description = ResultListType.ResultsPlacedByMe.GetDescriptionFromValue()});
            OpenPage(new LongPickerPage(), new LongPickerPageViewModel(new LongPickerConfig()
                {Items = pickerItems, IncludeNone = false, IsMultiSelect = false, ItemChosenEvent = SelectedResultListTypeChanged}));
        }

        public string FingerprintHeader
        {
            get => fingerprintHeading;
            set => SetProperty(ref fingerprintHeading, value);
        } 
        public string FingerprintDetails
        {
            get => fingerprintDetails;
            set => SetProperty(ref fingerprintDetails, value);
        } 
        public override string PageName => "Settings";

        private async void LoadPage(bool clearLocalCache = false)
        {
            LoadingSpinnerVisible = true;

            try
            {
                // Each fetch is awaited before the next starts, so _pasEntities is set before
                // PopulateSettings reads it. If either task faults, task.Result throws inside the
                // continuation and the exception reaches the catch.
                await App.ServiceManager.Result.GetPASEntitiesAsync(clearLocalCache)
                    .ContinueWith(task => _pasEntities = task.Result);

                await App.ServiceManager.Result.GetUserSettingsAsync().ContinueWith(task =>
                {
                    App.UserSettings = task.Result;
                    PopulateSettings();
                });
                // Runs once PopulateSettings has returned at its first await, so from here on only
                // user changes to the switch are saved.
                _firstLoad = false;
            }
            catch (Exception exception)
            {
                ErrorHelper.DisplayAndLogError(exception);
            }
            finally
            {
                LoadingSpinnerVisible = false;
            }
        }

        private void FingerprintUpdated()
        {
            if (_firstLoad)
            {
                return;
            }

            // The switch is saved only to the local phone database, not to the server settings,
            // and the save is not awaited.
            _localSettings.FingerprintEnabled = IsFingerprintEnabled;
            App.PhoneDatabase.SaveItemAsync(_localSettings);
            if (IsFingerprintEnabled)
            {
                // The text uses FingerprintHeader, so the disclaimer names whichever biometric
                // heading PopulateSettings chose.
                PopupHelper.AlertAsync($"As a user, it is your responsibility to ensure that only persons with access to GALDAVO Mobile are registered with {FingerprintHeader} authentication on this device", "Disclaimer", "OK", true);
            }
        }

        private async void PopulateSettings()
        {
            // This runs before the first await, while _firstLoad is still set, so the switch
            // reflects the stored choice even when biometrics are unavailable.
            IsFingerprintEnabled = _localSettings.FingerprintEnabled;
            // The Android texts are the default. They are replaced only on iOS, and only when
            // biometrics are available.
            FingerprintHeader = ReferenceDataConstants.AndroidFingerprintFaceHeading;
            FingerprintDetails = ReferenceDataConstants.AndroidFingerprintFaceDetails;
            IsFingerprintAvailable = await Plugin.Fingerprint.CrossFingerprint.Current.IsAvailableAsync();
            if (IsFingerprintAvailable)
            {
                if (DeviceInfo.Platform.ToString() == "iOS")
                {
                    var authenticationType = await Plugin.Fingerprint.CrossFingerprint.Current.GetAuthenticationTypeAsync();
                    // Any authentication type other than Fingerprint gets the face heading and
                    // details.
                    FingerprintHeader = authenticationType == AuthenticationType.Fingerprint ? ReferenceDataConstants.iOSFingerprintHeading : ReferenceDataConstants.iOSFaceHeading;
                    FingerprintDetails = authenticationType == AuthenticationType.Fingerprint ? ReferenceDataConstants.iOSFingerprintDetails : ReferenceDataConstants.iOSFaceDetails ;
                }
            }

            SelectedPatientListType = App.UserSettings.DefaultPatientListType;
            SelectedResultListType = App.UserSettings.DefaultResultListType;    
            // A matching hospital gets Selected set on its item in _pasEntities. A stored code
            // with no match leaves the placeholder description.
            var hospital = _pasEntities.Hospitals.FirstOrDefault(x => x.Code == App.UserSettings.DefaultHospital);
            if (hospital != null)
            {
                hospital.Selected = true;
                HospitalDescription = hospital.Description;
            }

            // Wards are searched within the default hospital when it is found, and across all
            // hospitals otherwise. A stored ward outside the found default hospital is therefore
            // not marked selected.
            var wards = GetAvailableWards().Where(x => App.UserSettings.DefaultWards.Contains(x.Code)).ToList();
            if (wards.Any())
            {
                wards.ForEach(x => x.Selected = true);
                WardDescription = FilterHelper.GetSelectedFilterDescription(PatientListType.Ward, wards.Cast<PickerItem>().ToList());
            }
            else
            {
                WardDescription = SelectionConstants.Ward;
            }

            // Specialties are matched by code against the stored defaults. With no match, the
            // description falls back to the specialty placeholder.
            var specialties = _pasEntities.Specialties.Where(x => App.UserSettings.DefaultSpecialties.Contains(x.Code)).ToList();
            if (specialties.Any())
            {
                specialties.ForEach(x => x.Selected = true);
                SpecialtyDescription =
                    FilterHelper.GetSelectedFilterDescription(PatientListType.Specialty, specialties.Cast<PickerItem>().ToList());
            }
            else
            {
                SpecialtyDescription = SelectionConstants.Specialty;
            }

            // Clinicians are matched after being deduplicated by code, so a clinician listed under
            // several specialties is marked selected once.
            var clinicians = GetAvailableClinicians().Where(x => App.UserSettings.DefaultConsultants.Contains(x.Code)).ToList();
            if (clinicians.Any())
            {
                clinicians.ForEach(x => x.Selected = true);
                ClinicianDescription =
                    FilterHelper.GetSelectedFilterDescription(PatientListType.Consultant, clinicians.Cast<PickerItem>().ToList());
            }
            else
            {
                ClinicianDescription = SelectionConstants.Clinician;
            }
        }

        private async void ChangeOrganisationPopup()
        {
            var issuingAuthoritysList =
                await App.PhoneDatabase.GetItemsAsync<HealthBoard>();
            {
                // With exactly one stored health board there is nothing to switch to, so no popup
                // opens.
                if (issuingAuthoritysList.Count == 1)
                {
                    return;
                }
            }

            var chooseItemConfig = await IssuingAuthorityHelper.GetChooseItemConfig();
            // IssuingAuthorityChosen runs when the user picks an organisation in the popup.
            chooseItemConfig.KeyChosenEvent = IssuingAuthorityChosen;
            PopupHelper.GeneralPopUp(new ChangeOrganisationPopupPage(chooseItemConfig));
        }

        private void IssuingAuthorityChosen(object sender, KeyChosenEventArgs eventArgs)
        {
            // Picking the organisation that is already current does nothing.
            if (!eventArgs.IsKeyChanged)
            {
                return;
            }

            IssuingAuthorityHelper.SetUserCurrentIssuingAuthority(eventArgs.KeySelected);
            IssuingAuthorityHelper.ClearPatientListCache();
            LoginHelper.SynchroniseDeviceDataWithServer();

            // This refetch clears the local cache and is not awaited. Its result goes to this
            // instance, while the page opened next builds its own view model, whose LoadPage
            // fetches again.
            App.ServiceManager.Result.GetPASEntitiesAsync(true)
                .ContinueWith(task => _pasEntities = task.Result);

            // A fresh page and view model rerun the constructor, which looks up the health board
            // display name and loads every default again.
            OpenRootPage(new SettingsPage(), new SettingsPageViewModel(), true);
        }

        /// <summary>
        /// Returns the wards of the default hospital. If no hospital has that code, or its Wards is
        /// null, it returns every ward of every hospital. Example: default H1 with wards W1 and W2
        /// gives W1 and W2, and an unknown code gives all wards.
        /// </summary>
        private IEnumerable<Ward> GetAvailableWards() =>
            _pasEntities.Hospitals.FirstOrDefault(x => x.Code == App.UserSettings.DefaultHospital)?.Wards ??
            _pasEntities.Hospitals.SelectMany(x => x.Wards).ToList();

        /// <summary>
        /// Flattens the clinicians of all specialties and keeps the first one for each code.
        /// Example: if code C1 appears under specialties S1 and S2, and S1 comes first, only the S1
        /// instance is kept.
        /// </summary>
        private IEnumerable<Clinician> GetAvailableClinicians() =>
            _pasEntities.Specialties.SelectMany(x => x.Clinicians).GroupBy(x => x.Code).Select(s => s.FirstOrDefault()).ToList();

        private void GoToNotificationSettings() =>
            OpenPage(new NotificationSettingsPage(), new NotificationSettingsPageViewModel());

        private void GoToNotificationTimes() =>
            OpenPage(new NotificationTimesPage(), new NotificationTimesViewModel());

        private async void SelectHospital()
        {
            // The hospitals come from a new GetPASEntitiesAsync call, not from _pasEntities.
            var hospitals = (await App.ServiceManager.Result.GetPASEntitiesAsync()).Hospitals;
            var longPickerConfig = new LongPickerConfig
            {
                Items = hospitals,
                IsMultiSelect = false,
                IncludeNone = true,
                IncludeNoneMessage = "No Default",
                ItemChosenEvent = HospitalChosen,
            };
            OpenPage(new LongPickerPage(), new LongPickerPageViewModel(longPickerConfig));
        }

        private async void HospitalChosen(object sender, ItemChosenEventArgs eventArgs)
        {
            if (!eventArgs.ItemChanged)
            {
                return;
            }
            // A null Code clears the default hospital and brings back the hospital placeholder.
            App.UserSettings.DefaultHospital = eventArgs.SelectedItem.Code;
            HospitalDescription = eventArgs.SelectedItem.Code == null ? SelectionConstants.Hospital : eventArgs.SelectedItem.Description;
            // The stored wards are cleared when the new hospital is not in _pasEntities or shares
            // no ward with them. Example: defaults W1 and W2 with new hospital wards W2 and W3
            // keep both W1 and W2, while new wards W3 and W4 clear the list. SingleOrDefault
            // throws if two hospitals share a code.
            var availableWards = _pasEntities.Hospitals
                .SingleOrDefault(h => h.Code == App.UserSettings.DefaultHospital);
            if (availableWards == null || availableWards.Wards.All(w => !App.UserSettings.DefaultWards.Contains(w.Code)))
            {
                WardDescription = SelectionConstants.Ward;
                App.UserSettings.DefaultWards = new List<string>();
            }

            await (await App.ServiceManager).SaveUserSettingsAsync(App.UserSettings);
        }

        private void SelectWard()
        {
            var longPickerConfig = new LongPickerConfig
            {
                Items = GetAvailableWards(),
                IncludeNone = true,
                IncludeNoneMessage = "No Default",
                IsMultiSelect = true,
                ItemChosenEvent = WardChosen,
                PreselectedFilterItems = App.UserSettings.DefaultWards
            };
            OpenPage(new LongPickerPage(), new LongPickerPageViewModel(longPickerConfig));
        }

        private async void WardChosen(object sender, ItemChosenEventArgs eventArgs)
        {
            
            if (!eventArgs.ItemChanged)
            {
                return;
            }

            App.UserSettings.DefaultWards = eventArgs.SelectedItems.Select(x => x.Code).ToList();
            // An empty selection brings back the ward placeholder instead of an empty description.
            WardDescription = eventArgs.SelectedItems.Any() ? FilterHelper.GetSelectedFilterDescription(PatientListType.Ward, eventArgs.SelectedItems.ToList()) : SelectionConstants.Ward;
            // Records the current issuing authority in the settings alongside the ward list before
            // saving.
            App.UserSettings.IssuingAuthority = App.User.CurrentIssuingAuthority;
            // Ward, specialty, clinician and patient list type changes clear the cached patient
            // list. Hospital and result list changes do not.
            IssuingAuthorityHelper.ClearPatientListCache();
            await (await App.ServiceManager).SaveUserSettingsAsync(App.UserSettings);
        }

        private void SelectSpecialty()
        {
            var longPickerConfig = new LongPickerConfig
            {
                Items = _pasEntities.Specialties,
                IsMultiSelect = true,
                IncludeNoneMessage = "No Default",
                IncludeNone = true,
                ItemChosenEvent = SpecialtyChosen,
                PreselectedFilterItems = App.UserSettings.DefaultSpecialties
            };
            OpenPage(new LongPickerPage(), new LongPickerPageViewModel(longPickerConfig));
        }

        private async void SpecialtyChosen(object sender, ItemChosenEventArgs eventArgs)
        {
            if (!eventArgs.ItemChanged)
            {
                return;
            }

            // Codes are stored in selection order. An empty selection saves an empty list and
            // shows the specialty placeholder.
            App.UserSettings.DefaultSpecialties = eventArgs.SelectedItems.Select(x => x.Code).ToList();
            SpecialtyDescription = eventArgs.SelectedItems.Any() ? FilterHelper.GetSelectedFilterDescription(PatientListType.Specialty, eventArgs.SelectedItems.ToList()) : SelectionConstants.Specialty;
            IssuingAuthorityHelper.ClearPatientListCache();
            await (await App.ServiceManager).SaveUserSettingsAsync(App.UserSettings);
        }

        private void SelectClinician()
        {
            var longPickerConfig = new LongPickerConfig
            {
                Items = GetAvailableClinicians(),
                IsMultiSelect = true,
                IncludeNoneMessage = "No Default",
                IncludeNone = true,
                ItemChosenEvent = ClinicianChosen,
                PreselectedFilterItems = App.UserSettings.DefaultConsultants
            };
            OpenPage(new LongPickerPage(), new LongPickerPageViewModel(longPickerConfig));
        }

        private async void ClinicianChosen(object sender, ItemChosenEventArgs eventArgs)
        {
            if (!eventArgs.ItemChanged)
            {
                return;
            }

            // Clinician choices are stored as DefaultConsultants and described under
            // PatientListType.Consultant.
            App.UserSettings.DefaultConsultants = eventArgs.SelectedItems.Select(x => x.Code).ToList();
            ClinicianDescription = eventArgs.SelectedItems.Any() ? FilterHelper.GetSelectedFilterDescription(PatientListType.Consultant, eventArgs.SelectedItems.ToList()) : SelectionConstants.Clinician;
            IssuingAuthorityHelper.ClearPatientListCache();
            await (await App.ServiceManager).SaveUserSettingsAsync(App.UserSettings);
        }

        private async void SelectedResultListTypeChanged(object sender, ItemChosenEventArgs eventArgs)
        {
            if (!eventArgs.ItemChanged)
            {
                return;
            }

            // Enum.Parse works because ResultListTypes sets each picker code to an enum name. If
            // the parsed value equals the stored one, the method returns before saving.
            SelectedResultListType = (ResultListType)Enum.Parse(typeof(ResultListType), eventArgs.SelectedItem.Code);
            if (App.UserSettings.DefaultResultListType == SelectedResultListType)
            {
                return;
            }

            App.UserSettings.DefaultResultListType = SelectedResultListType;
            await (await App.ServiceManager).SaveUserSettingsAsync(App.UserSettings);
        }

        private async void SelectedPatientListTypeChanged(object sender, ItemChosenEventArgs eventArgs)
        {
            if (!eventArgs.ItemChanged)
            {
                return;
            }

            // Parses the enum name set in PatientListTypes. Only an actual change clears the
            // patient list cache and saves.
            SelectedPatientListType = (PatientListType)Enum.Parse(typeof(PatientListType), eventArgs.SelectedItem.Code);
            if (App.UserSettings.DefaultPatientListType == SelectedPatientListType)
            {
                return;
            }

            App.UserSettings.DefaultPatientListType = SelectedPatientListType;
            IssuingAuthorityHelper.ClearPatientListCache();
            await (await App.ServiceManager).SaveUserSettingsAsync(App.UserSettings);
        }


        private async void RefreshPas()
        {
            LoadingSpinnerVisible = true;
            // The returned entities are not stored in _pasEntities, so this page's ward, specialty
            // and clinician pickers keep the set that LoadPage loaded.
            await (await App.ServiceManager).GetPASEntitiesFreshAsync();
            LoadingSpinnerVisible = false;
            await PopupHelper.AlertAsync("PAS Refreshed", "Refresh", "Ok", true);
        }
    }
}
