/*
 * Backs a scanning popup: a scan result closes the popup and, when it has text, raises
 * SearchByIdHandler with that text as the id to search by.
 */
using System;
using System.Net.Http;
using System.Windows.Input;
using Xamarin.Forms;
using CalveTix.Models;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.ViewModels.Shared;
using Rg.Plugins.Popup.Services;

namespace CalveTix.ViewModels.ContentPages
{
   public class ScanViewModel : GeneralViewModel
   {
        public override string PageName { get; }
        public EventHandler<GeneralEventArgs> SearchByIdHandler;

        public ScanViewModel(EventHandler<GeneralEventArgs> scanningHandler)
        {
            SearchByIdHandler += scanningHandler;
        }

       
   
        public ICommand ScanCommand =>
            new Command(ScanSearch);

        public ICommand CloseCommand =>
            new Command(CloseWindow);

        public async void CloseWindow()
        {
            // Pops the top popup without animation.
            await PopupNavigation.Instance.PopAsync(false);
        }

        public void ScanSearch(object result)
        {
            if (result == null)
            {
                return;
            }

            // CloseWindow is not awaited, so the handler below can run before the popup has
            // finished closing.
            CloseWindow();

            // A result whose text is empty closes the popup but raises no search.
            if (string.IsNullOrEmpty(result.ToString()) == false)
            {
                SearchByIdHandler?.Invoke(this, new GeneralEventArgs(true, result.ToString()));
            }
        }
    }
}
