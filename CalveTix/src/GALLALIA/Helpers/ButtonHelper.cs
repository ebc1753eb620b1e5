/*
 * Looks up shared button styles by key in the application resource dictionary. Each call returns
 * the Style stored under ButtonDefault, ButtonDisable or ButtonSelected.
 */
using Xamarin.Forms;

namespace CalveTix.GALLALIA.Helpers
{
    public static class ButtonHelper
    {
        public static Style DefaultButtonStyle()
        {
            return (Style)Application.Current.Resources["ButtonDefault"];
        }

        public static Style DisableButtonStyle()
        {
            return (Style)Application.Current.Resources["ButtonDisable"];
        }

        public static Style SelectedButtonStyle()
        {
            return (Style)Application.Current.Resources["ButtonSelected"];
        }
    }
}
