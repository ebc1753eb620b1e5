/*
 * Drives a popup for signing off a test report. The user chooses "action needed" or "no action
 * needed". Those setters call ActionCheck and NoActionCheck, which keep the two options exclusive,
 * set ActionRequired, and enable sign-off once either is chosen. Actions loaded from reference
 * data can be appended to AdditionalInformation. SignOff requires local authentication, then sends
 * the report id, specimen number, ActionRequired and the text to the service. On success it closes
 * the popup and raises SignOffHandler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.Models.Tests;
using CalveTix.GALLALIA;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Helpers;
using CalveTix.ViewModels.Shared;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CalveTix.ViewModels.ContentPages.Popups
{
    public class SignOffPopupPageViewModel : GeneralViewModel
    {
        /// <summary>
        /// SignOff reads TestReportId.Value and SpecimenNumber.Value from this result, so both must
        /// have values.
        /// </summary>
        private readonly TestResult _testResult;

        public EventHandler<GeneralEventArgs> SignOffHandler;

        private Style _signOffButtonStyle;
        public Style SignOffButtonStyle
        {
            get => _signOffButtonStyle;
            set => SetProperty(ref _signOffButtonStyle, value);
        }

        private Style _addOffButtonStyle;

        public Style AddButtonStyle
        {
            get => _addOffButtonStyle;
            set => SetProperty(ref _addOffButtonStyle, value);
        }

        /// <summary>
        /// The flag sent to the service: set true by choosing ActionNeeded, set false by choosing
        /// NoActionNeeded, and false until either is chosen.
        /// </summary>
        private bool _actionRequired;
        public bool ActionRequired
        {
            get => _actionRequired;
            set => SetProperty(ref _actionRequired, value);
        }

        private bool _actionneeded;

        public bool ActionNeeded
        {
            get => _actionneeded;
            // Setting true here makes ActionCheck clear NoActionNeeded. That setter's
            // NoActionCheck then leaves ActionNeeded alone, since NoActionNeeded is now false, and
            // CanSignOff ends up true.
            set
            {
                SetProperty(ref _actionneeded, value);
                ActionCheck();
            }
        }
        private bool _noActionNeeded;

        public bool NoActionNeeded
        {
            get => _noActionNeeded;
            // Mirrors ActionNeeded: setting true makes NoActionCheck clear ActionNeeded and
            // ActionRequired, and CanSignOff stays true through NoActionNeeded.
            set
            {
                SetProperty(ref _noActionNeeded, value);
                NoActionCheck();
            }
        }

        private bool _addEnabled;

        public bool AddEnabled
        {
            get => _addEnabled;
            set => SetProperty(ref _addEnabled, value);
        }

        private bool _canSignOff;

        public bool CanSignOff
        {
            get => _canSignOff;
            set => SetProperty(ref _canSignOff, value);
        }

        private string _additionalInformation;

        public string AdditionalInformation
        {
            get => _additionalInformation;
            set => SetProperty(ref _additionalInformation, value);
        }

        private List<string> _topActions;

        public List<string> TopActions
        {
            get => _topActions;
            set => SetProperty(ref _topActions, value);
        }

        private string _selectedAction;

        public string SelectedAction
        {
            get => _selectedAction;
            // Each new selection re-evaluates whether Add is enabled.
            set
            {
                SetProperty(ref _selectedAction, value);
                AddColourChange();
            }
        }

        /// <summary>
        /// Fills TopActions with the texts of the unsigned-action reference data; a null result
        /// leaves TopActions null. Because this is async void, the constructor does not wait for
        /// it. If the fetch throws, task.Result rethrows in the continuation, the await surfaces
        /// it, and the popup is closed with the error shown.
        /// </summary>
        private async void SetTopActions()
        {
            LoadingSpinnerVisible = true;
            try
            {
                await (await App.ServiceManager).GetReferenceDataAsync(ReferenceDataConstants.UnsignedActions).ContinueWith(task =>
                {
                    var unsigedActions = task.Result;
                    TopActions = unsigedActions?.Select(t => t.Text)
                        .ToList();
                });
            }
            catch (Exception ex)
            {
                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
                ErrorHelper.DisplayAndLogError(ex);
            }
            finally
            {
                LoadingSpinnerVisible = false;
            }
        }

        public ICommand AddActionCommand => new Command(AddAction);

        /// <summary>
        /// Appends the selected action to the free text with a trailing space: "" plus "Review"
        /// gives "Review ", and "Check" plus "Review" gives "Check Review ".
        /// </summary>
        public void AddAction()
        {
            if (string.IsNullOrEmpty(SelectedAction))
            {
                AddEnabled = false;
                return;
            }

            AddEnabled = true;

            // Text that is empty or already ends in a space gets no extra separator.
            if (string.IsNullOrEmpty(AdditionalInformation) || (AdditionalInformation.Length >= 0 && AdditionalInformation.EndsWith(" ")))
            {
                AdditionalInformation = AdditionalInformation + SelectedAction + " ";
            }
            else
            {
                AdditionalInformation = AdditionalInformation + @" " + SelectedAction + @" ";
            }
        }

        /// <summary>
        /// Sign-off starts disabled because CanSignOff is false until an action choice is made.
        /// </summary>
        public SignOffPopupPageViewModel(TestResult testResult, EventHandler<GeneralEventArgs> signOffHandler)
        {
            Rotation();
            DeviceDisplay.MainDisplayInfoChanged += OnMainDisplayInfoChanged;

            _testResult = testResult;
            CanCarryOnWhenEditingPopup = false;
            AdditionalInformation = string.Empty;
            AddEnabled = false;
            SetTopActions();
            SignOffColourChange();
            AddColourChange();
            SignOffHandler += signOffHandler;
        }

        public override string PageName => "Sign off Popup";

        public void SignOffColourChange()
        {
            SignOffButtonStyle = CanSignOff ? ButtonHelper.DefaultButtonStyle() : ButtonHelper.DisableButtonStyle();
        }

        /// <summary>
        /// Add is enabled when ActionNeeded is true or an action is selected; for example,
        /// ActionNeeded false with an action selected still enables it.
        /// </summary>
        public void AddColourChange()
        {
            AddEnabled = ActionNeeded;

            if (!string.IsNullOrEmpty(SelectedAction))
            {
                AddEnabled = true;
            }

            AddButtonStyle = AddEnabled ? ButtonHelper.DefaultButtonStyle() : ButtonHelper.DisableButtonStyle();
        }

        private void ActionCheck()
        { 
            if (ActionNeeded)
            {
                ActionRequired = true;
                NoActionNeeded = false;
            }

            // Either choice enables sign-off; only when both are false does it stay disabled.
            CanSignOff = NoActionNeeded || ActionNeeded;

            AddColourChange();
            SignOffColourChange();
        }

        private void NoActionCheck()
        {
            if (NoActionNeeded)
            {
                ActionRequired = false;
                ActionNeeded = false;
            }

            CanSignOff = NoActionNeeded || ActionNeeded;

            AddColourChange();
            SignOffColourChange();
        }
        
        /// <summary>
        /// A failed local authentication shows an alert and sends nothing.
        /// </summary>
        private async void SignOff()
        {
            if (!await AuthenticationHelper.AuthenticateLocally())
            {
                await PopupHelper.AlertAsync("Authentication Failed");
                return;
            }

            LoadingSpinnerVisible = true;
            try
            {
                var success = false;
                // The result is captured in the continuation and read after the await; a missing
                // TestReportId or SpecimenNumber throws here and is reported by the catch.
                await (await App.ServiceManager).SignOffTestReport(_testResult.TestReport.TestReportId.Value, _testResult.TestReport.SpecimenNumber.Value, ActionRequired, AdditionalInformation).ContinueWith(task =>
                {
                    success = task.Result;
                });

                if (success)
                {
                    await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
                    await PopupHelper.AlertAsync("Test Report signed off successfully", "Success");
                    // The handler is raised only after a successful sign-off and after the popup
                    // has closed.
                    SignOffHandler?.Invoke(this, new GeneralEventArgs(true));
                }
                else
                {
                    await PopupHelper.AlertAsync("Unable to sign off Test Report. Please try again or contact your local administrator", "Test Report Sign Off Error");
                }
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

        public ICommand SignOffCommand => new Command(SignOff);

        public ICommand CloseSignOffCommand => new Command(async () => await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync());

    }
}
