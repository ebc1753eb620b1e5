/*
 * Backs a general message popup. The constructor sets the message, an optional title, the OK
 * caption and the layout, and it either shows an OK button or starts a one-shot timer that closes
 * the top popup. An optional handler given to the constructor is added to QueuedPopupHandler and
 * raised after the popup is dismissed through ExitCommand, so a caller can chain the next step.
 * Toast mode places the popup at the bottom and lets ExitCommandToast dismiss it.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Helpers;
using MvvmHelpers;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace CalveTix.ViewModels.ContentPages.Popups
{
    public class PopupPageViewModel : ObservableObject
    {
        /// <summary>
        /// This constructor leaves every property at its default, for subclasses that set their own
        /// state.
        /// </summary>
        protected PopupPageViewModel()
        {

        }

        public PopupPageViewModel(string message, string title = null, string okText = "OK", bool setTimer = false, int setTimeLength = 0, bool toastNotificationEmulation = false, EventHandler<PopupEventArgs> queueHandler = null)
        {
            if(queueHandler != null)
                QueuedPopupHandler += queueHandler;

            // Title stays null unless a non-empty title is given, and HasTitle records whether one
            // was given.
            HasTitle = !string.IsNullOrEmpty(title);

            Message = message;

            if (HasTitle)
                Title = title;

            if (setTimer)
            {
                ShowOK = false;

                // The timer fires once because the callback returns false. For example,
                // setTimeLength 5 closes the popup about five seconds after construction, and the
                // OK button stays hidden meanwhile.
                Device.StartTimer(TimeSpan.FromSeconds(setTimeLength), () =>
                {
                    CloseWindowAsync();
                    return false;
                });
            }
            else
                ShowOK = true;

            OkText = okText;
            ToastNotificationEmulation = toastNotificationEmulation;
            // Toast emulation anchors the popup at the bottom of the screen with EndAndExpand;
            // otherwise it is centred.
            VerticalOption = toastNotificationEmulation ? LayoutOptions.EndAndExpand : LayoutOptions.CenterAndExpand;
        }

        public EventHandler<PopupEventArgs> QueuedPopupHandler;

        #region ToastNotificationEmulation On Screen Notification Bool
        private bool _toastNotificationEmulation;
        public bool ToastNotificationEmulation
        {
            get => _toastNotificationEmulation;
            set => SetProperty(ref _toastNotificationEmulation, value);
        }

        #endregion

        #region VerticalOption On Screen and Alert Box Orientation
        private LayoutOptions verticalOption;
        public LayoutOptions VerticalOption
        {
            get => verticalOption;
            // This setter raises PropertyChanged on every set, even when the value is unchanged,
            // unlike the properties that use SetProperty.
            set
            {
                verticalOption = value;
                OnPropertyChanged();
            }
        }
        #endregion

        private bool showOK;

        public bool ShowOK
        {
            get => showOK;
            set => SetProperty(ref showOK, value);
        }

        private async Task CloseWindowAsync()
        {
            // The count check skips popping when the popup stack is already empty, for example
            // when the user closed the popup before the timer fired.
            if (Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count > 0)
                await PopupNavigation.Instance.PopAsync();
        }

        #region Message Prop
        private string _message;
        public string Message
        {
            get => _message;
            set => SetProperty(ref _message, value);
        }
        #endregion

        #region Title Prop
        private string _title;
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }
        #endregion

        #region OkText Prop
        private string _okText;
        public string OkText
        {
            get => _okText;
            set => SetProperty(ref _okText, value);
        }
        #endregion

        #region HasTitle Prop
        private bool _hasTitle;
        public bool HasTitle
        {
            get => _hasTitle;
            set => SetProperty(ref _hasTitle, value);
        }
        #endregion


        #region Buttons Commands

        /// <summary>
        /// The popup is popped first and QueuedPopupHandler is then raised with a true result and
        /// empty text, so a handler that opens another popup does so after this one is gone.
        /// </summary>
        public ICommand ExitCommand => new Command(async () =>
        {
            await PopupNavigation.Instance.PopAsync();
            if (QueuedPopupHandler != null)
            {
                QueuedPopupHandler?.Invoke(this, new PopupEventArgs(true, ""));
            }
        });

        /// <summary>
        /// Outside toast mode this command does nothing, so it never dismisses a normal alert.
        /// </summary>
        public ICommand ExitCommandToast => new Command(async () =>
        {
            if (ToastNotificationEmulation)
                await PopupNavigation.Instance.PopAsync();
        });

        #endregion
    }
}
