/*
 * Fetches the message of the day from the service, using an empty item when the service returns
 * null. A faulted call rethrows from inside the continuation.
 */
using CalveTix.Models.PhoneDatabase;
using CalveTix.GALLALIA.Constants;
using System.Threading.Tasks;

namespace CalveTix.GALLALIA.Helpers
{
    public static class MessageOfTheDayHelper
    {
        public static async Task<MessageOfTheDayItem> GetMessageOfTheDayAsync()
        {
            var motdSettings = new MessageOfTheDayItem();

            await App.ServiceManager.Result.GetMessageOfTheDayAsync().ContinueWith(c =>
            {
                motdSettings = c.Result ?? new MessageOfTheDayItem();
            });
            return motdSettings;
        }
    }
}
