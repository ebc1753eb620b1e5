/*
 * Drives the patient transfer screen. It loads the PAS reference data (specialties with their
 * clinicians, hospitals with their wards), preselects the patient's current specialty, clinician
 * and ward, and lets the user pick new ones through long picker pages. Each choice is held in two
 * places that must agree: the SelectedX properties, which drive the button states, and the
 * Selected flags on the entity objects, which the picker callbacks and CheckValidTransferData
 * read. The Select commands and CheckButtonStates all rely on _pasEntities, so they can only work
 * once SetPage has loaded it. A successful transfer updates the patient's admission details,
 * raises the supplied callback and navigates back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Authentication;
using System.Windows.Input;
using Microsoft.IdentityModel.Clients.ActiveDirectory;
using CalveTix.Models;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Views.Shared;
using Xamarin.Forms;
using Clinician = CalveTix.Models.Clinician;
using Specialty = CalveTix.Models.Specialty;

namespace CalveTix.ViewModels.ContentPages.PatientViewModels
{
    public class TransferPageViewModel : Shared.GeneralPatientViewModel
    {
        /// <summary>
        /// Reference data loaded by SetPage. If the load fails it stays null: the Select commands
        /// then return at once, and the buttons keep the disabled state the constructor gave them.
        /// </summary>
        private PASEntities _pasEntities;
        /// <summary>
        /// Raised with a null sender after a successful transfer, just before navigating back.
        /// </summary>
        private readonly EventHandler _onPatientTransferred;
        
        private bool _enableTransferButton;
        private bool _enableResetButton;

        private Style _transferStyle;
        private Style _resetStyle;
        private Clinician _selectedClinician;
        private Specialty _selectedSpecialty;
        private Ward _selectedWard;
        private TimeSpan _transferTime;
        private DateTime _transferDate;

        public bool EnableTransferButton
        {
            get => _enableTransferButton;
            set => SetProperty(ref _enableTransferButton, value);
        }

        public bool EnableResetButton
        {
            get => _enableResetButton;
            set => SetProperty(ref _enableResetButton, value);
        }

        public Style TransferStyle
        {
            get => _transferStyle;
            set => SetProperty(ref _transferStyle, value);
        }

        public Style ResetStyle
        {
            get => _resetStyle;
            set => SetProperty(ref _resetStyle, value);
        }

        public Clinician SelectedClinician
        {
            get => _selectedClinician;
            set => SetProperty(ref _selectedClinician, value);
        }

        public Specialty SelectedSpecialty
        {
            get => _selectedSpecialty;
            set => SetProperty(ref _selectedSpecialty, value);
        }

        public Ward SelectedWard
        {
            get => _selectedWard;
            set => SetProperty(ref _selectedWard, value);
        }
        
        public TimeSpan TransferTime
        {
            get => _transferTime;
            set => SetProperty(ref _transferTime, value);
        }
        
        public DateTime TransferDate
        {
            get => _transferDate;
            set => SetProperty(ref _transferDate, value);
        }
        
        /// <summary>
        /// Dereferences CurrentAdmissionDetails without a null check, so it throws if the patient
        /// has no current admission details.
        /// </summary>
        public DateTime AdmissionDate => CurrentPatient.CurrentAdmissionDetails.AdmissionDate;

        /// <summary>
        /// Each of these getters builds a new Command on every read.
        /// </summary>
        public ICommand SelectWardCommand => new Command(SelectWard);

        public ICommand SelectClinicianCommand => new Command(SelectClinician);

        public ICommand SelectSpecialtyCommand => new Command(SelectSpecialty);

        /// <summary>
        /// Reset reruns the whole load. If the load succeeds, date and time go back to now and the
        /// selections go back to the patient's current ones.
        /// </summary>
        public ICommand ResetCommand => new Command(SetPage);

        public ICommand TransferCommand => new Command(TransferPatientAsync);

        public TransferPageViewModel(Patient patient, EventHandler onPatientTransferred)
        {
            CurrentPatient = patient;
            _onPatientTransferred += onPatientTransferred;

            // SetPage is async void, so the constructor carries on once SetPage reaches its first
            // await. The entity load and preselection finish later.
            SetPage();

            DisableTransferButton();
            DisableResetButton();
        }

        public override string PageName => $"Transfer Page {CurrentPatient?.ObfuscatedHospitalNumber}";

        #region Page Setup Methods

        private async void SetPage()
        {
            // TransferDate is held at midnight and the time of day is held apart.
            // TransferPatientAsync adds the two back together.
            TransferDate = DateTime.Today;
            TransferTime = DateTime.Now.TimeOfDay;
            
            LoadingSpinnerVisible = true;

            try
            {
                // GetPASEntitiesAsync shows and logs a load failure and gives null; a failure to
                // reach the service manager lands in the catch below. Either way _pasEntities is
                // null after a failed first load, and SetPickerItems is skipped.
                await (await App.ServiceManager).GetPASEntitiesAsync(false)
                    .ContinueWith(task => { _pasEntities = task.Result; });
            }
            catch (Exception e)
            {
                ErrorHelper.DisplayAndLogError(e);
            }
            finally
            {
                LoadingSpinnerVisible = false;
            }

            // Preselection runs only once entities exist. A failed load leaves the pickers and
            // buttons untouched.
            if (_pasEntities != null) SetPickerItems();
        }

        /// <summary>
        /// Reset is enabled whenever any of the three selections differs by Code from the patient's
        /// current values. Transfer also needs each selection to be valid: the specialty must be in
        /// the loaded list, the clinician must be in the selected specialty's list, and the ward
        /// must be in any loaded hospital. For example, if only the ward is changed to another ward
        /// of the same hospital, both buttons are enabled; changing it back disables both.
        /// </summary>
        private void CheckButtonStates()
        {
            bool isCurrentItem = SelectedSpecialty.Code == CurrentPatient.SpecialtyCode &&
                                 SelectedClinician.Code == CurrentPatient.ClinicianCode &&
                                 SelectedWard.Code == CurrentPatient.WardCode;

            bool isValidSpecialty = _pasEntities.Specialties.Any(s => s.Code == SelectedSpecialty.Code);

            bool isValidClinician = SelectedSpecialty.Clinicians.Any(c => c.Code == SelectedClinician.Code);

            bool isValidWard = _pasEntities.Hospitals.SelectMany(h => h.Wards).Any(w => w.Code == SelectedWard.Code);

            if (isCurrentItem)
            {
                DisableResetButton();
            }
            else
            {
                ResetStyle = ButtonHelper.DefaultButtonStyle();

                EnableResetButton = true;
            }


            // A placeholder ward or clinician is built with only a Description. Unless a listed
            // item shares its default Code, it fails its validity check here and keeps Transfer
            // disabled.
            if (isCurrentItem || !isValidClinician || !isValidSpecialty || !isValidWard)
            {
                DisableTransferButton();

                return;
            }

            TransferStyle = ButtonHelper.DefaultButtonStyle();

            EnableTransferButton = true;
        }

        private void DisableTransferButton()
        {
            TransferStyle = ButtonHelper.DisableButtonStyle();

            EnableTransferButton = false;
        }

        private void DisableResetButton()
        {
            ResetStyle = ButtonHelper.DisableButtonStyle();

            EnableResetButton = false;
        }

        private void SetPickerItems()
        {
            // Single throws unless the patient's specialty is found exactly once, and the same
            // holds for the clinician further down. The ward instead falls back to a "Select Ward"
            // placeholder when the patient's hospital or ward is missing.
            SelectedSpecialty = _pasEntities.Specialties.Single(x => x.Code == CurrentPatient.SpecialtyCode);
            // CheckValidTransferData and SelectWard read the Selected flags set here, so the flags
            // must mirror the SelectedX properties.
            SelectedSpecialty.Selected = true;
            SelectedWard = new Ward
            {
                Description = "Select Ward"
            };

            Hospital hospital = _pasEntities.Hospitals.SingleOrDefault(x => x.Code == CurrentPatient.HospitalCode);
            if (hospital != null)
            {
                // No other method in this class flags a hospital, so the ward picker only ever
                // lists the wards of the patient's current hospital.
                hospital.Selected = true;
                Ward ward = hospital.Wards.SingleOrDefault(x => x.Code == CurrentPatient.WardCode);

                if (ward != null)
                {
                    SelectedWard = ward;
                    SelectedWard.Selected = true;
                }
            }

            // The clinician is matched by Code within the selected specialty's own list, the same
            // list CheckButtonStates judges validity against.
            SelectedClinician = SelectedSpecialty.Clinicians.Single(x => x.Code == CurrentPatient.ClinicianCode);
            SelectedClinician.Selected = true;

            CheckButtonStates();
        }
        
        #endregion

        /// <summary>
        /// An async void command handler. It validates the flagged selections, sends the transfer,
        /// and on success updates the patient and leaves the page. Failures inside the service task
        /// reach the catches as AggregateException, because the continuation reads task.Result;
        /// their inner exceptions are searched for known service messages.
        /// </summary>
        private async void TransferPatientAsync()
        {
            bool success = false;
            
            if (!CheckValidTransferData()) return;

            // Adds the time of day to the midnight date. For example, the chosen day plus a
            // TransferTime of 14:30 gives that day at 14:30.
            TransferData transferData = new TransferData
            {
                TransferDateTime = TransferDate + TransferTime,
                PASEntities = _pasEntities
            };

            LoadingSpinnerVisible = true;
            try
            {
                await (await App.ServiceManager).TransferPatientAsync(CurrentPatient, transferData)
                    .ContinueWith(task => { success = task.Result; });
            }
            catch (AuthenticationException e)
            {
                // An authentication failure shows the PAS transfer error and returns at once,
                // skipping the success check below.
                PopupHelper.AlertAsync(ExpressionErrorConstants.PasErrorTransferBody, ExpressionErrorConstants.PasErrorTransferHeader, "OK");
                ErrorLogHelper.Log(e);
                return;
            }
            catch (AggregateException e)
            {
                // A message containing this code is reported as a clash with a transfer recorded
                // later. The method then returns without leaving the page.
                if (e.InnerExceptions.Any(inner => inner.Message.Contains("9559")))
                {
                    PopupHelper.AlertAsync("Another transfer has been recorded after this date or time",
                        "Transfer Failed", "OK");
                    ErrorLogHelper.Log(e);
                    return;
                }
                
                // A service refusal for missing access rights gets the same PAS error alert as an
                // authentication failure.
                if (e.InnerExceptions.Any(inner => inner.Message.Contains("Not A Valid User - No Access Rights")))
                {
                    PopupHelper.AlertAsync(ExpressionErrorConstants.PasErrorTransferBody, ExpressionErrorConstants.PasErrorTransferHeader, "OK");
                    ErrorLogHelper.Log(e);
                    return;
                }
                
                // Unlike the two cases above, this path does not return. Execution continues to
                // the success check with success still false.
                PopupHelper.AlertAsync("There was an error when trying to transfer this patient.", "Transfer Error",
                    "OK");
                ErrorLogHelper.Log(e);
            }
            catch(Exception e)
            {
                PopupHelper.AlertAsync("There was an error when trying to transfer this patient.", "Transfer Error",
                    "OK");
                ErrorLogHelper.Log(e);
            }
            finally
            {
                LoadingSpinnerVisible = false;
            }

            // success is true only when the service task completed and returned true.
            if (success)
            {
                // The entity set passed here is the one whose Selected flags hold the newly chosen
                // specialty, clinician and ward.
                CurrentPatient.SetAdmissionDetails(transferData.PASEntities);
                
                _onPatientTransferred?.Invoke(null, EventArgs.Empty);
                
                NavigateBack();
            }
            else
            {
                PopupHelper.AlertAsync("There was an error when trying to transfer this patient.", "Transfer Error",
                    "OK");
            }
        }

        /// <summary>
        /// Checks the Selected flags on the entities, not the SelectedX properties, and builds one
        /// alert naming every missing part. For example, with no flagged specialty and no flagged
        /// hospital the alert reads "Please check you have selected a valid Specialty Ward". Only
        /// the first flagged specialty and the first flagged hospital are examined.
        /// </summary>
        private bool CheckValidTransferData()
        {
            var message = "Please check you have selected a valid";
            var isValid = true;

            var selectedSpecialties = _pasEntities.Specialties.Where(qr => qr.Selected).ToList();
            if (!selectedSpecialties.Any())
            {
                isValid = false;
                message += " Specialty";
            }
            else
            {
                var specialty = selectedSpecialties.FirstOrDefault();
                var selectedClinicians = specialty?.Clinicians.Where(qr => qr.Selected);
                // A flagged specialty with no flagged clinician adds Consultant to the message.
                if (selectedClinicians != null && !selectedClinicians.Any())
                {
                    isValid = false;
                    message += " Consultant";
                }
            }

            var selectedHospitals = _pasEntities.Hospitals.Where(qr => qr.Selected).ToList();
            if (!selectedHospitals.Any())
            {
                isValid = false;
                message += " Ward";
            }
            else
            {
                var hospital = selectedHospitals.FirstOrDefault();
                var selectedWards = hospital?.Wards.Where(qr => qr.Selected);
                // A flagged hospital with no flagged ward adds the same word Ward as having no
                // flagged hospital at all.
                if (selectedWards == null || !selectedWards.Any())
                {
                    isValid = false;
                    message += " Ward";
                }
            }

            if (!isValid) PopupHelper.AlertAsync(message, "Transfer Error", "OK");
            return isValid;
        }

        #region Navigation Methods

        /// <summary>
        /// Offers only the wards of the one flagged hospital. SingleOrDefault throws if more than
        /// one hospital is flagged. When no hospital is flagged, or its ward list is null, the No
        /// Valid Wards alert is shown instead.
        /// </summary>
        private void SelectWard()
        {
            if (_pasEntities == null) return;

            List<Ward> wards = _pasEntities.Hospitals
                .SingleOrDefault(qr => qr.Selected)
                ?.Wards;

            if (wards != null)
            {
                List<PickerItem> pickerItems = wards.Cast<PickerItem>().ToList();

                OpenPage(
                    new LongPickerPage(),
                    new Shared.LongPickerPageViewModel(
                        new LongPickerConfig
                        {
                            Items = pickerItems,
                            IncludeNone = false,
                            IsMultiSelect = false,
                            ItemChosenEvent = WardChosen
                        }
                    )
                );
            }
            else
            {
                PopupHelper.AlertAsync("There are no valid wards for the current Hospital", "No Valid Wards", "OK");
            }
        }

        private void SelectSpecialty()
        {
            if (_pasEntities == null) return;

            OpenPage(
                new LongPickerPage(),
                new Shared.LongPickerPageViewModel(
                    new LongPickerConfig
                    {
                        Items = _pasEntities.Specialties,
                        IncludeNone = false,
                        IsMultiSelect = false,
                        ItemChosenEvent = SpecialtyChosen
                    }
                )
            );
        }

        private void SelectClinician()
        {
            if (_pasEntities == null) return;

            // With no selected specialty, every clinician across all specialties is offered once
            // per Code, keeping the first occurrence; for example, a clinician listed under two
            // specialties appears once. With a selected specialty, that specialty is looked up by
            // Code, and Single throws unless it matches exactly one.
            var clinicians = SelectedSpecialty == null
                ? _pasEntities.Specialties
                    .SelectMany(x => x.Clinicians)
                    .GroupBy(s => s.Code)
                    .Select(g => g.First())
                    .ToList()
                : _pasEntities.Specialties
                    .Single(c => c.Code == SelectedSpecialty.Code)
                    .Clinicians;
            
            OpenPage(
                new LongPickerPage(),
                new Shared.LongPickerPageViewModel(
                    new LongPickerConfig
                    {
                        Items = clinicians,
                        IncludeNone = false,
                        IsMultiSelect = false,
                        ItemChosenEvent = ClinicianChosen
                    }
                )
            );
        }

        #endregion

        #region Event Methods

        private void SpecialtyChosen(object sender, ItemChosenEventArgs eventArgs)
        {
            if (!eventArgs.ItemChanged) return;
            
            // Single throws unless the picker has left exactly one specialty flagged.
            SelectedSpecialty = _pasEntities.Specialties.Single(x => x.Selected);
            // If the current clinician's Code also appears under the new specialty, the flag moves
            // from the old clinician object to the new specialty's matching object, so
            // CheckValidTransferData finds a flagged clinician inside the selected specialty.
            // Otherwise a "Select Clinician" placeholder replaces it.
            if (SelectedSpecialty.Clinicians
                .All(x => x.Code != SelectedClinician.Code))
            {
                SelectedClinician = new Clinician()
                {
                    Description = "Select Clinician"
                };
            }
            else
            {
                SelectedClinician.Selected = false;
                // The Code inside the lambda is still the previous clinician's, because the
                // assignment only happens after First returns.
                SelectedClinician = SelectedSpecialty.Clinicians
                    .First(x => x.Code == SelectedClinician.Code);
                SelectedClinician.Selected = true;
            }

            CheckButtonStates();
        }

        private void WardChosen(object sender, ItemChosenEventArgs eventArgs)
        {
            if (!eventArgs.ItemChanged) return;

            // Searches the wards of every hospital. Single throws unless exactly one ward is
            // flagged in total.
            SelectedWard = _pasEntities.Hospitals.SelectMany(x => x.Wards).Single(x => x.Selected);
            
            CheckButtonStates();
        }

        private void ClinicianChosen(object sender, ItemChosenEventArgs eventArgs)
        {
            if (!eventArgs.ItemChanged) return;

            // Looks only within the selected specialty, which matches the list SelectClinician
            // offers once a specialty is set.
            SelectedClinician = SelectedSpecialty.Clinicians.Single(x => x.Selected);
            
            CheckButtonStates();
        }

        #endregion
    }
}
