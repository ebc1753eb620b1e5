/*
 * Lets the user pick a health board from a caller-supplied list, shows a notification count for
 * each board, and reports the pick through an event. The constructor records the initially
 * selected name and wraps each board in a HealthBoardExtra marked as calculating. It then starts
 * loading the counts. SetNotications requests one count per board, awaiting each in turn, and
 * applies each result on the main thread; DisplayNotifications then copies the counts into
 * HealthBoardLists by display name. Picking a different board clears a cached key and raises
 * ItemChosen, which closes all popups and calls the caller's handler. Re-picking the same board
 * pops only the top popup.
 */
using Rg.Plugins.Popup.Services;
using CalveTix.Models;
using CalveTix.Models.CustomModels;
using CalveTix.Models.PhoneDatabase;
using CalveTix.ViewModels.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CalveTix.GALLALIA;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Helpers;
using CalveTix.GALLALIA.Interfaces;
using Xamarin.Forms;
using MvvmHelpers;
using Command = Xamarin.Forms.Command;

namespace CalveTix.ViewModels.ContentPages.Popups
{
    public class ChangeOrganisationViewModel : GeneralViewModel
    {
        /// <summary>
        /// Overwritten in each loop pass of SetNotications, so once loading ends it holds the id of
        /// the last board requested.
        /// </summary>
        public int IssuingAuthority;
        ObservableRangeCollection<HealthBoard> checkAuthorities;
        private string _title;

        /// <summary>
        /// Compared by display name in ResetIssuingAuthority; it is null when the config had no
        /// selected item.
        /// </summary>
        private readonly string _defaultHealthBoardDescription;

        public override string PageName => "Change Organisation";

        public ObservableRangeCollection<HealthBoard> CheckAuthorities
        {
            get { return checkAuthorities; }
            set
            {
                SetProperty(ref checkAuthorities, value);
            }
        }

        public string Title { get => _title; set => SetProperty(ref _title, value); }

        public event EventHandler<KeyChosenEventArgs> ItemChosen;
        ObservableRangeCollection<HealthBoardExtra> healthBoardLists;

        public ObservableRangeCollection<HealthBoardExtra> HealthBoardLists
        {
            get => healthBoardLists;
            set => SetProperty(ref healthBoardLists, value);
        }

        ObservableRangeCollection<HealthBoardExtra> healthBoardExtras;

        public ObservableRangeCollection<HealthBoardExtra> HealthBoardExtras
        {
            get => healthBoardExtras;
            set => SetProperty(ref healthBoardExtras, value);
        }
        ObservableRangeCollection<HealthBoard> _userHealthBoards;
        public ObservableRangeCollection<HealthBoard> UserHealthBoards { get => _userHealthBoards; set => SetProperty(ref _userHealthBoards, value); }

        private HealthBoardExtra _selectedHealthBoard;
        public HealthBoardExtra SelectedHealthBoard { get => _selectedHealthBoard; set => SetProperty(ref _selectedHealthBoard, value); }

        /// <summary>
        /// A new Command is built on every read of the property.
        /// </summary>
        public ICommand ChangeAuthorityCommand => 
            new Command(ResetIssuingAuthority);

        public ICommand ExitCommand => new Command(async () => await PopupNavigation.Instance.PopAsync());
        public void ClosePopupEvent(object sender, KeyChosenEventArgs eventArgs)
        {
            ClosePopup();
        }

        public ChangeOrganisationViewModel(ChooseItemConfig<HealthBoard> chooseItemConfig)
        {
            // Store the current value so we can check for change later on, we don't have to do anything if it hasn't changed
            _defaultHealthBoardDescription = chooseItemConfig.SelectedItem?.DisplayName;

            // Must be set before LoadAuthList, which iterates it.
            UserHealthBoards = chooseItemConfig.ListOfItems;
            // Async void, so it returns at its first await and the constructor goes on while the
            // counts load.
            LoadAuthList();

            // Multicast handlers run in subscription order, so ClosePopup starts before the
            // caller's KeyChosenEvent runs.
            ItemChosen += ClosePopupEvent;
            ItemChosen += chooseItemConfig.KeyChosenEvent;
            Title = chooseItemConfig.Title;
        }

        public async void LoadAuthList()
        {
            HealthBoardLists = new ObservableRangeCollection<HealthBoardExtra>();
            foreach (HealthBoard b in UserHealthBoards)
            {
                HealthBoardLists.Add(new HealthBoardExtra() { UserHealthBoard = b, IsCalculating = true, DisplayName = b.DisplayName });
            }
            // DisplayNotifications runs only after every per-board request in SetNotications has
            // been awaited.
            await SetNotications().ContinueWith((ta) => DisplayNotifications());

        }

        async Task SetNotications()
        {
            var serviceManager = await App.ServiceManager;
            HealthBoardExtras = new ObservableRangeCollection<HealthBoardExtra>();
            foreach (HealthBoardExtra extra in HealthBoardLists)
            {
                HealthBoardExtras.Add(extra);
                extra.IsCalculating = true;
            }

            int cnt;
            for (cnt = 0; cnt < HealthBoardExtras.Count; cnt++)
            {
                // Each request is awaited before the next starts, so only one count is in flight
                // at a time.
                HealthBoardExtras[cnt].IsCalculating = true;
                int healthBoardId = HealthBoardExtras[cnt].UserHealthBoard.IssuingAuthority;
                IssuingAuthority = healthBoardId;

                var request = serviceManager.GetWatchListTestResultCountbyIssAuthAsync(healthBoardId);
                await App.OSHelper.GenericAsyncSingleParam(request, healthBoardId).ContinueWith((ta) =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {

                        try
                        {
                            // The count and its board id are read from the shared
                            // App.OSHelper.MyResults rather than from the awaited task.
                            int NoNotifications = (int)App.OSHelper.MyResults.SingleResult;

                            // The board is found by the returned Parameter. For example, with
                            // boards 3 and 7, a result whose Parameter is 7 updates only the entry
                            // whose IssuingAuthority is 7.
                            var myHealthBoard = HealthBoardExtras.Where(qry => qry.UserHealthBoard.IssuingAuthority == (int)App.OSHelper.MyResults.Parameter).FirstOrDefault();
                            myHealthBoard.NoNotifacations = NoNotifications;
                            myHealthBoard.IsCalculating = false;
                        }
                        catch (Exception)
                        {
                        }

                    });
                });

            }
        }

        int CheckIfCorrect(HealthBoardExtra healthBoard, int NoNotifications)
        {
            var q = App.CheckNotifacations.Where(qry => qry.UserHealthBoard.IssuingAuthority == healthBoard.UserHealthBoard.IssuingAuthority);
            if (!q.Any())
            {
                healthBoard.NoNotifacations = NoNotifications;
                App.CheckNotifacations.Add(healthBoard);
                return NoNotifications;
            }
            if (q.FirstOrDefault().NoNotifacations < NoNotifications + 4 && q.FirstOrDefault().NoNotifacations > NoNotifications - 4) return NoNotifications;
            return q.FirstOrDefault().NoNotifacations;
        }

        /// <summary>
        /// Matches by display name. If two boards share a name, both list items take the first
        /// match's count.
        /// </summary>
        private void DisplayNotifications()
        {
            foreach (var authItem in HealthBoardLists)
            {
                var k = healthBoardExtras.Where(qry => qry.UserHealthBoard.DisplayName == authItem.DisplayName).FirstOrDefault();
                if (k != null)
                {
                    authItem.IsCalculating = false;
                    authItem.NoNotifacations = k.NoNotifacations;
                }
            }
        }

        private async void ResetIssuingAuthority()
        {
            // Needs SelectedHealthBoard to be set. For example, with a default of "North" and a
            // selection of "South", the event fires; a selection of "North" just closes this
            // popup.
            if (_defaultHealthBoardDescription != SelectedHealthBoard.UserHealthBoard.DisplayName)
            {
                var d = new KeyChosenEventArgs(true, SelectedHealthBoard.UserHealthBoard.IssuingAuthority, SelectedHealthBoard.UserHealthBoard.DisplayName);
                // Cleared before the event is raised, so the handlers see the cache without that
                // entry.
                CacheHelper.Remove(CacheKeyConstants.LastWatchListUserId);
                ItemChosen?.Invoke(this, d);
            }
            else
                await PopupNavigation.Instance.PopAsync();
        }

        private async void ClosePopup()
        {
            // Closes the whole popup stack, not just this page.
            await PopupNavigation.Instance.PopAllAsync();
        }
    }
}
