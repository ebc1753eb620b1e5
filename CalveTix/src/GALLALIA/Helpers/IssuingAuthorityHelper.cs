/*
 * Manages the user's organisation (issuing authority). It syncs the server's list of health boards
 * into the phone database, logs the user out if their current authority is no longer among them,
 * stores a new current authority on the user, and builds the picker config from the stored boards.
 * Both SetUserCurrentIssuingAuthority and GetChooseItemConfig rely on App.User being set.
 */
using CalveTix.Models;
using CalveTix.Models.PhoneDatabase;
using CalveTix.GALLALIA.Constants;
using MvvmHelpers;
using System.Linq;
using System.Threading.Tasks;

namespace CalveTix.GALLALIA.Helpers
{
    public static class IssuingAuthorityHelper
    {
        public static void ClearPatientListCache()
        {
            CacheHelper.Remove(CacheKeyConstants.LastSearchedConsultant);
            CacheHelper.Remove(CacheKeyConstants.SearchType);
            CacheHelper.Remove(CacheKeyConstants.LastSearchedSpecialty);
            CacheHelper.Remove(CacheKeyConstants.LastSearchedWard);
        }

        public static async  Task<bool> SynchroniseHealthBoards()
        {
            var healthBoards = await (await App.ServiceManager).GetUserHealthBoardsAsync();

            // All is true for an empty list, so a server reply with no boards also logs the user
            // out.
            if(healthBoards.All(qry => qry.IssuingAuthority != App.User.CurrentIssuingAuthority))
            {
                LoginHelper.LogOut(ExpressionErrorConstants.InvalidHealthBoard, ExpressionErrorConstants.InvalidHealthBoardHeader);
                return false;
            }

            // The local table is replaced only after the check passes, so a failed check leaves
            // the stored boards untouched.
            await App.PhoneDatabase.DeleteAllAsync<HealthBoard>();
            foreach (var board in healthBoards)
            {
                await App.PhoneDatabase.SaveItemAsync(board);
            }

            return true;
        }

        /// <summary>
        /// Async void, so callers cannot wait for the user row to be saved.
        /// </summary>
        public static async void SetUserCurrentIssuingAuthority(int issuingAuthority)
        {
            App.User.CurrentIssuingAuthority = issuingAuthority;
            await App.PhoneDatabase.SaveItemAsync(App.User);
        }

        public static async Task<ChooseItemConfig<HealthBoard>> GetChooseItemConfig()
        {
            var healthBoards = await App.PhoneDatabase.GetItemsAsync<HealthBoard>();
            // Single throws unless exactly one stored board matches the current authority, so
            // SynchroniseHealthBoards should have run first.
            return new ChooseItemConfig<HealthBoard>
            {
                SelectedItem = healthBoards.Single(x =>
                    x.IssuingAuthority == App.User.CurrentIssuingAuthority),
                Title = "Organisation",
                ListOfItems = new ObservableRangeCollection<HealthBoard>(healthBoards)
            };
        }
    }
}
