using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.ViewModels.ContentPages.Popups;
using CalveTix.Views.ContentPages.Popups;
using Xamarin.Forms;

namespace CalveTix.GALLALIA.Helpers
{
    public static class PopupHelper
    {
        /// <summary>
        /// Only one confirm and one prompt can be pending at a time. A new call replaces the stored
        /// source, and Confirm or PromptReturn completes whichever one is current.
        /// </summary>
        private static System.Threading.Tasks.TaskCompletionSource<bool> _confirmTask;
        private static System.Threading.Tasks.TaskCompletionSource<string> _promptTask;

        ///<summary>
        ///Pops up a generic alert with a simple message
        ///</summary>
        public static async Task AlertAsync(string message, string title = null,
                                                    string okText = "OK", bool allowMultiPopUp = true)
        {
            // With allowMultiPopUp false, nothing is shown when any popup is already on the stack.
            if (!allowMultiPopUp && PopupNavigation.Instance.PopupStack.Count > 0)
                return;

            await PushAsyncPopup(new AlertPopupPage(new PopupPageViewModel(message, title, okText, false, 0, false, null)));
        }

        ///<summary>
        ///Pops up a generic alert with a simple message that will timeout after either a 
        ///number of seconds or a tap on the screen
        ///</summary>
        public static async Task AlertTimerAsync(string message, bool setTime, int setTimeDelay,
                                                                    string title = null,
                                                                    string okText = "OK",
                                                                    bool allowMultiPopUp = true,
                                                                    bool toastNotificationEmulation = false)
        {
            if (!allowMultiPopUp && PopupNavigation.Instance.PopupStack.Count > 0)
                return;

            await PushAsyncPopup(new AlertPopupPage(new PopupPageViewModel(message,
                                                            title, okText, setTime, setTimeDelay, toastNotificationEmulation, null)));
        }

        /// <summary>
        /// Custom pop ups, page needs an OK button though
        /// </summary>
        public static async void GeneralPopUp(PopupPage page, bool allowMultiPopUp = false, bool animate = true)
        {
            if (!allowMultiPopUp && PopupNavigation.Instance.PopupStack.Count > 0)
                return;

            await PushAsyncPopup(page, animate);
        }

        ///<summary>
        ///Pops up a generic alert with a simple message that will wait until previous one result is returned 
        ///Better BC popup are asyncronous. 
        ///Adding one to the queue will intefere with resolving info on queue currently. 
        ///This will allow the user to easily "cue" up a series of popup messages
        ///</summary>
        public static async Task<bool> QueuedMessageAsync(string message, string title = null,
                                                    string okText = "OK")
        {
            // Passing Confirm as the callback makes the popup's dismissal complete this source.
            // Chained calls therefore show one message at a time.
            _confirmTask = new TaskCompletionSource<bool>();
            await PushAsyncPopup(new AlertPopupPage(new PopupPageViewModel(message, title, okText, false, 0, false, Confirm)));
            await _confirmTask.Task;
            return _confirmTask.Task.Result;
        }

        public static async Task<bool> ConfirmAsync(string message, string title = null, string okText = null,
                                                    string cancelText = null, bool allowMultiPopup = false)
        {
            // allowMultiPopup defaults to false, so the page is pushed only once no other popup is
            // open; until then the confirm waits.
            while (!allowMultiPopup && PopupNavigation.Instance.PopupStack.Count > 0)
                await Task.Delay(100);

            _confirmTask = new TaskCompletionSource<bool>();
            GeneralPopUp(new ConfirmationPopupPage(new ConfirmationPopupPageViewModel(Confirm, message, title, okText, cancelText)), allowMultiPopup);
            await _confirmTask.Task;
            return _confirmTask.Task.Result;
        }

        public static void Confirm(object sender, PopupEventArgs e)
        {
            // TrySetResult ignores any later callback once the source has completed. This keeps a
            // double tap from throwing.
            _confirmTask?.TrySetResult(e.IsSuccessful);
        }

        public static async Task PushAsyncPopup(PopupPage page, bool animate = true)
        {
            await PopupNavigation.Instance.PushAsync(page, animate);
        }

        public static async Task<string> PromptAsync(string message, string title = null,
                                                    string okText = "OK", string cancelText = "Cancel",
                                                    string placeholder = "", string entryText = null,
                                                    bool isPassword = false, int entryMaxLength = 0)
        {
            _promptTask = new TaskCompletionSource<string>();
            // Prompts always stack over any open popup, because allowMultiPopUp is passed as true.
            GeneralPopUp(new PromptPopupPage(new PromptPopupPageViewModel(PromptReturn, message, placeholder, entryText, isPassword, entryMaxLength, title, okText, cancelText)), true, animate: true);
            await _promptTask.Task;
            return _promptTask.Task.Result;
        }

        public static void PromptReturn(object sender, PopupEventArgs e)
        {
            // The returned text comes from PromptTextReturn. What it holds on cancel is up to the
            // prompt view model.
            _promptTask?.TrySetResult(e.PromptTextReturn);
        }
        
        /// <summary>
        /// Remove multi popups
        /// </summary>
        public static async void CloseAllPopups()
        {
            // The check skips PopAllAsync when the stack is already empty.
            if (PopupNavigation.Instance.PopupStack.Count > 0)

                await PopupNavigation.Instance.PopAllAsync();
        }
    }
}
