/*
 * Extends the message popup with a text entry and confirm or decline choices. The base constructor
 * is called without a timer, so the OK button shows and the layout is centred. The entry settings
 * and a result handler are stored here. Both commands close the popup first and then report to
 * PromptPopupHandler, passing the entered text on confirm and empty text on decline.
 */
using System;
using System.Windows.Input;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Helpers;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace CalveTix.ViewModels.ContentPages.Popups
{
    public class PromptPopupPageViewModel : PopupPageViewModel
    {
        public EventHandler<PopupEventArgs> PromptPopupHandler;

        private string _entryPlaceholder;
        public string EntryPlaceholder
        {
            get => _entryPlaceholder;
            set => SetProperty(ref _entryPlaceholder, value);
        }

        private string _entryText;
        public string EntryText
        {
            get => _entryText;
            set => SetProperty(ref _entryText, value);
        }

        private bool _entryIsPassword;
        public bool EntryIsPassword
        {
            get => _entryIsPassword;
            set => SetProperty(ref _entryIsPassword, value);
        }

        private int _entryMaxLength;
        public int EntryMaxLength
        {
            get => _entryMaxLength;
            set => SetProperty(ref _entryMaxLength, value);
        }

        private string _cancelText;
        public string CancelText
        {
            get => _cancelText;
            set => SetProperty(ref _cancelText, value);
        }

        public PromptPopupPageViewModel(EventHandler<PopupEventArgs> promptPopupHandler, string message, string entryPlaceholder, string entryText, bool entryIsPassword, int entryMaxLength, string title = null, string okText = "OK", string cancelText = null) : base(message, title, okText)
        {
            // The += operators here act as plain assignment because the fields start at null or
            // zero. Null plus a string yields that string, and 0 plus the maximum length yields
            // the maximum length.
            EntryPlaceholder += entryPlaceholder;
            EntryText += entryText;
            EntryIsPassword = entryIsPassword;
            EntryMaxLength += entryMaxLength;
            PromptPopupHandler += promptPopupHandler;
            // CancelText stays null when no cancel caption is supplied.
            CancelText = cancelText;
        }

        public ICommand ConfirmCommand => new Command(async () =>
        {
            await PopupNavigation.Instance.PopAsync();
            PromptPopupHandler?.Invoke(this, new PopupEventArgs(true, EntryText));
        });

        public ICommand DeclineCommand => new Command(async () =>
        {
            await PopupNavigation.Instance.PopAsync();
            PromptPopupHandler?.Invoke(this, new PopupEventArgs(false, ""));
        });
    }
}
