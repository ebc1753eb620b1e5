/*
 * Backs a stateless popup whose only action removes the topmost popup from the Rg.Plugins popup
 * stack.
 */
using System;
using System.Windows.Input;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace CalveTix.ViewModels.ContentPages.Popups
{
    public class InfectionControlPopupViewModel
	{
        public ICommand ExitCommand => new Command(async () => await PopupNavigation.Instance.PopAsync());

        public InfectionControlPopupViewModel()
		{

        }
	}
}
