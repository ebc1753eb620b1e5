namespace CalveTix.GALLALIA.Helpers
{
    public static class UserAlertHelper
    {
        /// <summary>
        /// Shows the alert the service holds for this user, if any. Callers do not await it.
        /// </summary>
        public static async void CheckAndDisplayUserAlert()
        {
            var userAlert = await App.ServiceManager.Result.GetUserAlertAsync();

            if (!string.IsNullOrWhiteSpace(userAlert))
                await PopupHelper.AlertAsync(userAlert);
        }
    }
}
