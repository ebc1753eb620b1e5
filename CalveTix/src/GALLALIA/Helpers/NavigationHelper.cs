/*
 * Pops every modal page from the main page's navigation. The count is read once up front, and the
 * method does nothing if any link in that chain is null.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CalveTix.GALLALIA.Helpers
{
    public class NavigationHelper
    {
        public static async Task CloseAllModals()
        {
            var modalStackCount = Application.Current?.MainPage?.Navigation?.ModalStack?.Count;
            if (!modalStackCount.HasValue)
            {
                return;
            }

            for (var i = 0; i < modalStackCount; ++i)
            {
                await Application.Current.MainPage.Navigation.PopModalAsync();
            }
        }
    }
}
