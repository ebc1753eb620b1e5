/*
 * Yes/no popup that adds a cancel label to PopupPageViewModel and reports the user's answer to a
 * handler passed in at construction. Both commands first await the removal of the top popup and
 * only then invoke the handler. The handler gets true for confirm and false for decline, with an
 * empty string as the second argument.
 */
using Rg.Plugins.Popup.Services;
using CalveTix.GALLALIA.EventArguments;
using Xamarin.Forms;
using System;
using System.Windows.Input;

namespace CalveTix.ViewModels.ContentPages.Popups
{
    public class ConfirmationPopupPageViewModel : PopupPageViewModel
    {
        private string _cancelText;

        /// <summary>
        /// A public field, so other code can add handlers besides the one passed to the
        /// constructor.
        /// </summary>
        public EventHandler<PopupEventArgs> ConfirmPopupHandler;

        public ConfirmationPopupPageViewModel(EventHandler<PopupEventArgs> confirmHandler, string message, 
                                              string title = null, string okText = "OK", string cancelText = null) : 
                                              base(message, title, okText)
        {
            ConfirmPopupHandler += confirmHandler;
            CancelText = cancelText;
        }

        #region Properties

        public string CancelText
        {
            get => _cancelText;
            set => SetProperty(ref _cancelText, value);
        }

        #endregion

        #region Commands

        public ICommand ConfirmCommand => new Command(async () =>
        {
            await PopupNavigation.Instance.PopAsync();
            ConfirmPopupHandler?.Invoke(this, new PopupEventArgs(true, ""));

        });

        public ICommand DeclineCommand => new Command(async () =>
        {
            await PopupNavigation.Instance.PopAsync();
            // Same order as ConfirmCommand, so the handler runs after this popup has closed.
            ConfirmPopupHandler?.Invoke(this, new PopupEventArgs(false, ""));
        });

        #endregion
    }
}
