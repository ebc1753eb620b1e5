// Stands in for Rg.Plugins.Popup's Popup (the Android entry points).
using System;
using System.Linq;
using Rg.Plugins.Popup.Services;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        // The real one takes the Android Context.
        public static void Init(object context)
        {
        }

        // The top popup takes the back press and closes; with no popup open the handler runs.
        public static bool SendBackPressed(Action backPressedHandler = null)
        {
            var top = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (top == null)
            {
                backPressedHandler?.Invoke();
                return false;
            }
            PopupNavigation.Instance.RemovePageAsync(top);
            return true;
        }
    }
}
